using System;
using PelroLin;

namespace coach.CLKernel.norravio
{
	/// <summary>
	/// The package "norravio": the operators that drive an interface box through its driver, and
	/// the driver they share with the DriverEvents that receives the driver's events.
	/// </summary>
	[Serializable]
	public class CLLibPackage : CLLibraryPackage
	{
		/// <summary>
		/// The box driver the operators use, null until initBox sets one. Setting it joins the
		/// driver's events to a new DriverEvents, so that what the driver reports from then on
		/// reaches DriverEvents.DriverData.
		/// </summary>
		public static IVBoxDriver Driver
		{
			get
			{
				return mDriver;
			}
			set
			{
				mDriver = value;
				DriverEvents events = new DriverEvents();
				_IVBoxDriverEvents_Event source = (_IVBoxDriverEvents_Event) value;
				source.Data += events.OnData;
				source.ConditionEvent += events.OnConditionEvent;
				source.ObjectChange += events.OnObjectChange;
				source.HardwareEvent += events.OnHardwareEvent;
				source.Error += events.OnError;
				mDriverEvents = events;
			}
		}
		private static IVBoxDriver mDriver = null;

		/// <summary>
		/// Receives the events of Driver; null while there is no driver.
		/// </summary>
		public static DriverEvents DriverEvents
		{
			get
			{
				return mDriverEvents;
			}
		}
		private static DriverEvents mDriverEvents = null;

		public CLLibPackage() : base()
		{
			// The name includes the quote characters.
			this.Name = "\"norravio\"";
		}

		public override Context Import(Context context)
		{
			Context outerScope = context.newInstance();
			outerScope.Name = this.Name;
			this.LocalContext = outerScope;

			this.ClearExports();

			// initBox takes the driver name, optionally the box name, and then optionally a list
			// of options.
			DefineExport("initBox", new CLSignatureSeq(new CLSignatureSeq(new CLSignatureSeq(
				Signature("Integer", "String")),
				Signature("Integer", "String", "String")),
				Signature("Integer", "String", "String", "Object")),
				new CLInitBox(), context, false);
			// Two lists: the channel numbers and the sensor kind of each.
			DefineExport("setActiveChannels", new CLSignatureSeq(Signature("Integer", "Object", "Object")),
				new CLSetActiveChannels(), context, false);
			// The number of samples and the time between samples in seconds.
			DefineExport("startMeasurement", new CLSignatureSeq(Signature("Integer", "Integer", "Number")),
				new CLStartMeasurement(), context, false);
			DefineExport("stopMeasurement", new CLSignatureSeq(Signature("Integer")),
				new CLStopMeasurement(), context, false);
			DefineExport("getLevel", new CLSignatureSeq(Signature("Float", "Integer")),
				new CLGetLevel(), context, false);
			// The command name and the command body.
			DefineExport("doCommand", new CLSignatureSeq(Signature("Integer", "String", "String")),
				new CLDoCommand(), context, false);
			// The number of steps, its sign giving the direction, and optionally the delay per
			// step in seconds.
			DefineExport("stepperMotor", new CLSignatureSeq(new CLSignatureSeq(
				Signature("Integer", "Integer")),
				Signature("Integer", "Integer", "Float")),
				new CLStepperMotor(), context, false);

			return outerScope;
		}

		/// <summary>
		/// The signature from the named argument types to the named result type.
		/// </summary>
		private static CLSignature Signature(String range, params String[] domain)
		{
			if (domain.Length == 0)
			{
				return new CLSignature(new CLType(range));
			}
			CLTypeSeq types = new CLTypeSeq(new CLType(domain[0]));
			for (int i = 1; i < domain.Length; i++)
			{
				types = new CLTypeSeq(types, new CLType(domain[i]));
			}
			return new CLSignature(types, new CLType(range));
		}
	}
}
