// Stand-in for the vendor's licence component (AdxRGThread.RGThreadClass): it always answers "not
// registered, not activated, no trial days left", and nothing can make it answer otherwise.
namespace AdxRGThread
{
	public class RGThreadClass
	{
		public void Method1(string key, string code)
		{
		}

		public void Method3()
		{
		}

		// Registered.
		public bool Property3 { get { return false; } }

		// Activated.
		public bool Property4 { get { return false; } }

		// Trial days left.
		public int Property7 { get { return 0; } }
	}
}
