/*
 * Represents a file for IL output, and creates its main MSILClass from the same type context at
 * construction.
 */
namespace coach.CLKernel
{
	/// <summary>
	/// Summary description for MSILFile.
	/// </summary>
	public class MSILFile : EPLFile
	{
		MSILClass mMainClass;
		public MSILFile(Context typeContext):base(typeContext)
		{
			mMainClass = new MSILClass(typeContext);
		}
		public virtual MSILClass MainClass
		{
			get
			{
				return mMainClass;
			}
		}

	}
}
