using System;
using System.Collections;
/// <summary>
/// Static helpers that give .NET code Java-like behaviour: list capacity, reflective calls, reads
/// into sbyte arrays, byte and char conversion, an observer base and a thread wrapper.
/// </summary>
public class SupportClass
{
    /// <summary>
    /// This method receives a list and assigns new capacity to the list.
    /// </summary>
    public static void SetCapacity(System.Collections.ArrayList list, int newCapacity)
    {
        // Growing pads the list with null entries so Count equals newCapacity; shrinking drops the
        // tail. For example, Count 3 with newCapacity 5 adds two nulls, and newCapacity 1 removes
        // the entries at index 1 and 2.
        if (newCapacity > list.Count)
            list.AddRange(new System.Array[newCapacity - list.Count]);
        else if (newCapacity < list.Count)
            list.RemoveRange(newCapacity, list.Count - newCapacity);

        // Capacity is set only after Count has been adjusted, because ArrayList rejects a Capacity
        // smaller than Count.
        list.Capacity = newCapacity;
    }
    /// <summary>
    /// This method allows to invoke all the static methods in the current domain referencing it as a virtual methods.
    /// </summary>
    public static System.Object InvokeMethodAsVirtual(System.Object target, string method, object[] parameters)
    {
        System.Reflection.MethodInfo methodInfo;
        // The lookup uses the runtime type of each argument, so an overload is found only when
        // every argument's exact runtime type matches a parameter type. Every element of
        // parameters must be non-null for GetType to work.
        System.Type targetType = target.GetType();
        if (parameters != null)
        {
            System.Type[] argumentTypes = new System.Type[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                argumentTypes[i] = parameters[i].GetType();
            methodInfo = targetType.GetMethod(method, argumentTypes);
        }
        else
            methodInfo = targetType.GetMethod(method);
        try
        {
            return (methodInfo.Invoke(target, parameters));
        }
        catch (System.Exception e)
        {
            // Invoke wraps anything the target throws in a TargetInvocationException. Rethrowing
            // InnerException hands callers the target's own exception, but the stack trace
            // restarts here.
            throw e.InnerException;
        }
    }
    /// <summary>
    /// Returns the length of the file path
    /// </summary>
    /// <param name="file">The file from which the length will be obtained</param>
    /// <returns>The file length or 0 if the file does not exist</returns>
    public static long FileLength(System.IO.FileInfo file)
    {
        if (!file.Exists)
            return 0;
        else
            return file.Length;
    }
    /// <summary>
    /// Reads a number of characters from the current source stream 
    /// and writes the data to the target array at the specified index.
    /// </summary>
    /// <param name="sourceStream">
    /// The source stream to read data from.
    /// </param>
    /// <param name="target">
    /// Contains the array of characteres read from the source stream.
    /// </param>
    /// <param name="start">
    /// The starting index of the target array.
    /// </param>
    /// <param name="count">
    /// The maximum number of characters to read from the source stream.</param>
    /// <returns>
    /// The number of characters read. The number will be less than or equal to count 
    /// depending on the data available in the source stream.
    /// Returns -1 if the end of the stream is reached.
    /// </returns>
    public static int ReadInput(System.IO.Stream sourceStream, sbyte[] target, int start, int count)
    {
        //Returns 0 if the target array length is 0
        if (target.Length == 0) return 0;
        // receiver has the same length as target, so the same start offset addresses both arrays.
        // start plus count must not exceed target.Length.
        byte[] receiver = new byte[target.Length];
        // Stream.Read returns 0 only at end of stream. Below, that is reported as -1, while a
        // short read still returns its count.
        int bytesRead = sourceStream.Read(receiver, start, count);
        //Returns -1, if no data is available
        if (bytesRead == 0) return -1;
        // Only the slots just filled are copied. Each byte keeps its bit pattern, so 200 arrives
        // as -56.
        for (int i = start; i < start + bytesRead; i++)
            target[i] = (sbyte)receiver[i];
        return bytesRead;
    }
    /// <summary>
    /// Reads a number of characters from the current source TextReader 
    /// and writes the data to the target array at the specified index.
    /// </summary>
    /// <param name="sourceTextReader">
    /// The source TextReader to read data from.
    /// </param>
    /// <param name="target">
    /// Contains the array of characteres read from the source TextReader.
    /// </param>
    /// <param name="start">
    /// The starting index of the target array.
    /// </param>
    /// <param name="count">
    /// The maximum number of characters to read from the source TextReader.
    /// </param>
    /// <returns>
    /// The number of characters read. The number will be less than or equal to count 
    /// depending on the data available in the source TextReader.
    /// Returns -1 if the end of the stream is reached.
    /// </returns>
    public static int ReadInput(System.IO.TextReader sourceTextReader, sbyte[] target, int start, int count)
    {
        //Returns 0 if the target array length is 0
        if (target.Length == 0) return 0;
        char[] charArray = new char[target.Length];
        // TextReader.Read fills charArray starting at start, the same offset used in target.
        int charsRead = sourceTextReader.Read(charArray, start, count);
        //Returns -1, if no data is available
        if (charsRead == 0) return -1;
        // Each char is narrowed to its low 8 bits. 'A' (65) stays 65, while U+0141 becomes 65 as
        // well, so text beyond Latin-1 is not preserved.
        for (int index = start; index < start + charsRead; index++)
            target[index] = (sbyte)charArray[index];
        return charsRead;
    }
    public static char[] ToCharArray(sbyte[] sByteArray)
    {
        // The signed bytes are first reinterpreted as unsigned, then decoded as UTF-8. A
        // multi-byte sequence therefore yields fewer chars than bytes.
        return System.Text.Encoding.UTF8.GetChars(ToByteArray(sByteArray));
    }
    public static char[] ToCharArray(byte[] byteArray)
    {
        return System.Text.Encoding.UTF8.GetChars(byteArray);
    }
    public static byte[] ToByteArray(sbyte[] sbyteArray)
    {
        byte[] byteArray = null;
        // A null input gives a null result rather than an exception. -1 becomes 255.
        if (sbyteArray != null)
        {
            byteArray = new byte[sbyteArray.Length];
            for (int index = 0; index < sbyteArray.Length; index++)
                byteArray[index] = (byte)sbyteArray[index];
        }
        return byteArray;
    }
    public static byte[] ToByteArray(System.String sourceString)
    {
        return System.Text.UTF8Encoding.UTF8.GetBytes(sourceString);
    }
    public static byte[] ToByteArray(System.Object[] objects)
    {
        byte[] byteArray = null;
        if (objects != null)
        {
            byteArray = new byte[objects.Length];
            for (int index = 0; index < objects.Length; index++)
                byteArray[index] = (byte)objects[index];
        }
        return byteArray;
    }
    public static sbyte[] ToSByteArray(byte[] byteArray)
    {
        sbyte[] sbyteArray = null;
        if (byteArray != null)
        {
            sbyteArray = new sbyte[byteArray.Length];
            for (int index = 0; index < byteArray.Length; index++)
                sbyteArray[index] = (sbyte)byteArray[index];
        }
        return sbyteArray;
    }
    /*******************************/
    public static System.Random Random = new System.Random();
    /*******************************/
    /// <summary>
    /// This class implements the IObservable interface, for that is necessary
    /// to create a class that inherits this class instead of the original java.util.Observable
    /// class.
    /// </summary>
    public class Observable
    {
        private System.Collections.ArrayList observers;
        /// <summary>
        /// Gates notification: NotifyObservers does nothing unless SetChanged was called since the
        /// last notification.
        /// </summary>
        private bool changed;

        public Observable()
        {
            observers = new System.Collections.ArrayList();
            changed = false;
        }

        /// <summary>
        /// Adds a new observer to the list.
        /// </summary>
        /// <param name="observer">The new observer.</param>
        public virtual void AddObserver(SupportClass.IObserver observer)
        {
            // Observers are inserted at the front, so notification runs newest-first. There is no
            // duplicate check: an observer added twice is notified twice, and one RemoveObserver
            // call removes only one of the entries.
            observers.Insert(0, observer);
        }

        /// <summary>
        /// Deletes an observer of the list.
        /// </summary>
        /// <param name="observer">The observer to delete.</param>
        public virtual void RemoveObserver(SupportClass.IObserver observer)
        {
            observers.Remove(observer);
        }

        /// <summary>
        /// Clear the observer list so that this object no longer has any observers.
        /// </summary>
        public virtual void RemoveObservers()
        {
            observers.Clear();
        }

        /// <summary>
        /// Returns the number of observers of this Observable object.
        /// </summary>
        public virtual int Count
        {
            get
            {
                return observers.Count;
            }
        }

        /// <summary>
        /// Indicates that this object has no longer changed, or that it has already
        /// notified all of its observers of its most recent change. 
        /// </summary>
        protected virtual void ClearChanged()
        {
            changed = false;
        }

        /// <summary>
        /// Indicates that this object has changed.
        /// </summary>
        protected virtual void SetChanged()
        {
            changed = true;
        }

        /// <summary>
        /// Determines if the Observable object has changed.
        /// </summary>
        /// <returns>A flag indicating if the Observable object has changed.</returns>
        public virtual bool HasChanged()
        {
            return changed;
        }

        /// <summary>
        /// If this object has changed, notifies all its observers and then calls the 
        /// clearChanged method to indicate that this object has no longer changed.
        /// </summary>
        public virtual void NotifyObservers()
        {
            if (HasChanged())
            {
                // Observers must not add or remove observers from inside Update, because
                // ArrayList's enumerator throws once the list changes.
                System.Collections.IEnumerator enumerator = observers.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    SupportClass.IObserver observer = (SupportClass.IObserver)enumerator.Current;
                    observer.Update(this, null);
                }
                // The flag is cleared only after every observer has run. If an Update throws, the
                // flag stays set and the next call notifies again.
                changed = false;
            }
        }

        /// <summary>
        /// If this object has changed, notifies all its observers and then calls the 
        /// clearChanged method to indicate that this object has no longer changed.
        /// </summary>
        /// <param name="data">The data handed to each observer's Update.</param>
        public virtual void NotifyObservers(System.Object data)
        {
            if (HasChanged())
            {
                System.Collections.IEnumerator enumerator = observers.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    SupportClass.IObserver observer = (SupportClass.IObserver)enumerator.Current;
                    // The argument is passed on unchanged as Update's data. Trigger reacts only
                    // when this data is a Variable.
                    observer.Update(this, data);
                }
                changed = false;
            }
        }
    }
    /*******************************/
   /// <summary>
	/// This class wraps a CLThread object.  Defines the same public methods 
	/// and constants as java.lang.Thread.
	/// </summary>
	public class ThreadClass : IThreadRunnable
	{
		/// <summary>
		/// Every member forwards to this CLThread; the wrapper holds no other state.
		/// </summary>
		private coach.CLKernel.CLThread threadField;
        /// <summary>
        /// Creates a new Thread instance.
        /// </summary>
        public ThreadClass()
        {
            // Without a ThreadStart, the thread body is this.Run, so a subclass overrides Run. The
            // constructors that take a ThreadStart never call Run.
            this.threadField = new coach.CLKernel.CLThread(new System.Threading.ThreadStart(this.Run));
        }

        /// <summary>
        /// Creates a new Thread instance.
        /// </summary>
        /// <param name="Name">The name of the new thread.</param>
        public ThreadClass(System.String Name)
        {
            this.threadField = new coach.CLKernel.CLThread(new System.Threading.ThreadStart(this.Run));
            this.Name = Name;
        }

        /// <summary>
        /// Creates a new Thread instance
        /// </summary>
        /// <param name="Start"></param>
        public ThreadClass(System.Threading.ThreadStart Start)
        {
            this.threadField = new coach.CLKernel.CLThread(Start);
        }

        /// <summary>
        /// Creates a new Thread instance.
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="Name">The name of the new thread.</param>
        public ThreadClass(System.Threading.ThreadStart Start, System.String Name)
        {
            this.threadField = new coach.CLKernel.CLThread(Start);
            this.Name = Name;
        }

        /// <summary>
        /// This method has to be overrided when the ThreadClass class is inherited.
        /// </summary>
        virtual public void Run()
        {
        }

        /// <summary>
        /// Causes this thread to begin execution.
        /// </summary>
        virtual public void Start()
        {
            this.threadField.Start();
        }

        /// <summary>
        /// Interrupts the current thread execution.
        /// </summary>
        virtual public void Interrupt()
        {
            this.threadField.Interrupt();
        }

        /// <summary>
        /// The instance of the current System.Threading.Thread object.
        /// </summary>
        public System.Threading.Thread Instance
        {
            get
            {
                return this.threadField.Thread;
            }
            set
            {
                this.threadField.Thread = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the thread.
        /// </summary>
        public System.String Name
        {
            get
            {
                return this.threadField.Name;
            }
            set
            {
                this.threadField.Name = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the scheduling priority of a thread.
        /// </summary>
        public System.Threading.ThreadPriority Priority
        {
            get
            {
                return this.threadField.Priority;
            }
            set
            {
                this.threadField.Priority = value;
            }
        }

        /// <summary>
        /// Gets a value indicating the execution status of the current Thread.
        /// </summary>
        public bool IsAlive
        {
            get
            {
                return this.threadField.IsAlive;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not a thread is a background thread.
        /// </summary>
        public bool IsBackground
        {
            get
            {
                return this.threadField.IsBackground;
            }
            set
            {
                this.threadField.IsBackground = value;
            }
        }

        /// <summary>
        /// Blocks the calling thread until a thread terminates.
        /// </summary>
        public void Join()
        {
            this.threadField.Join();
        }

        /// <summary>
        /// Blocks the calling thread until a thread terminates or the specified time elapses.
        /// </summary>
        /// <param name="MiliSeconds">Time of wait in milliseconds.</param>
        public void Join(long MiliSeconds)
        {
            // Holds this wrapper's monitor for the whole wait. Another timed Join or Abort(object)
            // on the same wrapper blocks until this one returns.
            lock (this)
            {
                this.threadField.Join(MiliSeconds);
            }
        }

        /// <summary>
        /// Blocks the calling thread until a thread terminates or the specified time elapses.
        /// </summary>
        /// <param name="MiliSeconds">Time of wait in milliseconds</param>
        /// <param name="NanoSeconds">Time of wait in nanoseconds</param>
        public void Join(long MiliSeconds, int NanoSeconds)
        {
            lock (this)
            {
                this.threadField.Join(MiliSeconds, NanoSeconds);
            }
        }

        /// <summary>
        /// Resume a thread which was suspended with Suspend().
        /// </summary>
        public void Resume()
        {
            this.threadField.Resume();
        }
        /// <summary>
        /// Raises a ThreadAbortException in the thread on which it is invoked, 
        /// to begin the process of terminating the thread. Calling this method 
        /// usually terminates the thread
        /// </summary>
        public void Abort()
        {
            this.threadField.Abort();
        }

        /// <summary>
        /// Raises a ThreadAbortException in the thread on which it is invoked, 
        /// to begin the process of terminating the thread while also providing
        /// exception information about the thread termination. 
        /// Calling this method usually terminates the thread.
        /// </summary>
        /// <param name="stateInfo">An object that contains application-specific information, such as state, which can be used by the thread being aborted.</param>
        public void Abort(System.Object stateInfo)
        {
            lock (this)
            {
                this.threadField.Abort(stateInfo);
            }
        }

        /// <summary>
        /// Suspends the thread, if the thread is already suspended it has no effect.
        /// </summary>
        public void Suspend()
        {
            this.threadField.Suspend();
        }

        /// <summary>
        /// Obtain a String that represents the current object.
        /// </summary>
        /// <returns>A String that represents the current object.</returns>
        public override System.String ToString()
        {
            // Name "w" at Normal priority gives "Thread[w,Normal,]". The last field is left empty.
            return "Thread[" + Name + "," + Priority.ToString() + ",]";
        }

        /// <summary>
        /// Gets the currently running thread.
        /// </summary>
        /// <returns>The currently running thread.</returns>
        public static ThreadClass Current()
        {
            ThreadClass CurrentThread = new ThreadClass();
            // Every call builds a new wrapper around the calling thread. To identify a thread,
            // compare Instance values, not wrappers.
            CurrentThread.Instance = System.Threading.Thread.CurrentThread;
            return CurrentThread;
        }
	}
    /*******************************/
    /// <summary>
    /// The IObserver interface should be implemented by observers of
    /// Observable objects.
    /// </summary>
    ///<remarks>
    /// This interface replace the original java.util.Observer interface.
    ///</remarks>
    public interface IObserver
    {
        /// <summary>
        /// data is the argument given to NotifyObservers, or null from the parameterless overload.
        /// </summary>
        void Update(SupportClass.Observable observable, System.Object data);
    }
}
