using System;
using System.Collections;
using coach.CLKernel.lang;

namespace coach.CLKernel
{
    public class JavaFile : EPLFile
    {
        public virtual JavaClass MainClass
        {
            get
            {
                return mMainClass;
            }
        }
        public virtual int NumberMonitorClasses
        {
            get
            {
                return mNumberMonitorClasses;
            }

        }
        /// <summary>
        /// Imports and classes are printed in the order they were added.
        /// </summary>
        private ArrayList mImports = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
        private ArrayList mClasses = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
        private string mPackageName;
        private string mName;
        private JavaClass mMainClass;
        private int mNumberMonitorClasses;

        /// <summary>
        /// Constructs a new JavaFile.
        /// </summary>
        /// <param name="packageName"> Name of the Java package to use. </param>
        /// <param name="name"> Name of the main class. </param>
        /// <param name="typeContext"> Type context for the CLFile. </param>
        public JavaFile(string packageName, string name, Context typeContext) : base(typeContext)
        {
            mPackageName = packageName;
            mName = name;
            // The main class is created with run, stop, suspend and resume, because addTrigger and
            // CLImport append lines to those bodies. The main class is always the first class
            // printed.
            mMainClass = new JavaClass(mName);
            mMainClass.addRunFunction();
            mMainClass.addStopFunction();
            mMainClass.addSuspendFunction();
            mMainClass.addResumeFunction();
            mClasses.Add(mMainClass);
        }


        /// <summary>
        /// Adds a class to the file.
        /// </summary>
        /// <param name="cls"> The class to add. </param>
        public virtual void  addClass(JavaClass cls)
        {
            mClasses.Add(cls);
        }
        /// <summary>
        /// adds a new class to the file, that realises the java form of a function
        /// This is required for lambda functions.
        /// The newly generated class will be named "LambdaFunction_XX",
        /// where XX is the number of classes in the file.
        /// </summary>
        /// <param name="returnType">return type of the lambdafunction</param>
        /// <param name="args">string representation of the arguments of the function</param>
        /// <param name="body">body of the function</param>
        /// <returns>the name of the newly created class, empty String if there is none</returns>
        public virtual string addFunctionClass(string returnType, string args, EPLCode body)
        {
            // The count includes the main class and monitors, so names stay unique while classes
            // are only added. The first lambda in a new file is LambdaFunction_1.
            string className = "LambdaFunction_" + Convert.ToString(mClasses.Count);
            //add a new class for the function
            JavaClass cls = new JavaClass(className, null, null, false);
            //add the function op to the class
            cls.addFunction(new JavaFunction("op", returnType, args, body));
            //add this class to the files
            this.addClass(cls);
            //return the name
            return (className);
        }


        /// <summary>
        /// Adds an import to the file.
        /// Like addClass this may be called at any time.
        /// </summary>
        /// <param name="importString"> String of the import, like "java.lang.util". </param>
        public virtual void  addImport(string importString)
        {
            mImports.Add(importString);
        }

        /// <summary>
        /// Add a new Monitor to the file.
        /// </summary>
        /// <param name="condition"> EPLCode that is the trigger condition. </param>
        /// <param name="body"> Trigger body. </param>
        public virtual void  addTrigger(EPLCode condition, EPLCode body)
        {
            /*
            * Need to create:
            * + A new monitor class
            * + A run() function in monitor class
            * + A member in main class of type monitor class
            * + the trigger condition and body functions in main class
            */

            mNumberMonitorClasses++;

            // The counter is raised first, so numbering starts at 1. The same number links the
            // monitor class, the _monitor_N member, triggerCondition_N and triggerBody_N. The
            // function named like the class, with an empty return type, is its Java constructor.
            JavaClass monitor = new JavaClass(mName + "Monitor_" + mNumberMonitorClasses, "Thread", null, false);

            monitor.addMember("_obj", mName, "null");
            monitor.addMember("_state", "boolean", "false");
            monitor.addFunction(new JavaFunction(mName + "Monitor_" + mNumberMonitorClasses, "", mName + " obj", new EPLCode("_obj = obj;")));
            monitor.addRunFunction();
            EPLCode runBody = monitor.RunFunction.Body;
            // Edge-triggered: the body runs only when the condition turns from false to true. A
            // condition true for three polls fires once and fires again only after being false.
            runBody.AddLine("while (true) {");
            runBody.AddLine(1, "boolean _new_state = _obj.triggerCondition_" + mNumberMonitorClasses + "();");
            runBody.AddLine(1, "if ((_new_state) && (!_state)) { _state = true; _obj.triggerBody_" + mNumberMonitorClasses + "(); }");
            runBody.AddLine(1, "else _state = _new_state;");
            // Polling yields through the main object's _lang member, which the main class must
            // declare.
            runBody.AddLine(1, "_obj._lang.yield();");
            runBody.AddLine("}");

            mClasses.Add(monitor);

            // Each monitor is built with the main object as its _obj when the main object is
            // created.
            mMainClass.addMember("_monitor_" + mNumberMonitorClasses, mName + "Monitor_" + mNumberMonitorClasses, "new " + mName + "Monitor_" + mNumberMonitorClasses + "(this)");
            mMainClass.addFunction(new JavaFunction("triggerCondition_" + mNumberMonitorClasses, "boolean", "", condition));
            mMainClass.addFunction(new JavaFunction("triggerBody_" + mNumberMonitorClasses, "void", "", body));
            // Stopping, suspending and resuming the main object does the same to every monitor
            // thread.
            mMainClass.StopFunction.Body.AddLine("_monitor_" + mNumberMonitorClasses + ".stop();");
            mMainClass.SuspendFunction.Body.AddLine("_monitor_" + mNumberMonitorClasses + ".suspend();");
            mMainClass.ResumeFunction.Body.AddLine("_monitor_" + mNumberMonitorClasses + ".resume();");
        }

        /// <summary>
        /// Returns String representation of JavaFile.
        /// </summary>
        /// <returns> String representation of JavaFile. </returns>
        public override string ToString()
        {
            // Output order: package, imports, one blank line, then classes with the main class
            // first.
            string str = "";
            if (mPackageName != null)
                str += "package " + mPackageName + ";\n\n";
            for (int i = 0; i < mImports.Count; i++)
                str += mImports[i].ToString() + "\n";
            str += "\n";
            for (int i = 0; i < mClasses.Count; i++)
                str += ((JavaClass)mClasses[i]).ToString() + "\n";
            return str;
        }
    }
}
