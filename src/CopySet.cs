/*
 * Pairs a path with an integer direction code, stored as given with no checks.
 */
namespace MulSync
{
	public class CopySet
	{
		private string copyPath;
		public string CopyPath
		{
			get { return this.copyPath; }
			set { this.copyPath = value; }
		}

		private int direction;
		public int CopyDirection
		{
			get { return this.direction; }
			set { this.direction = value; }
		}
	}

}
