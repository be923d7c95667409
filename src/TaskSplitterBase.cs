namespace Proto001 {
	/// <summary>
	/// Produces the pieces of one task one at a time; Parts is the piece count the subclass asked
	/// for.
	/// </summary>
	public abstract class TaskSplitterBase {
		private int _parts;

		/// <summary>
		/// Gets the next task in the piece of work.
		/// </summary>
		/// <returns>TaskBase; or null when work is complete.</returns>
		public abstract TaskBase NextTask();

		public TaskSplitterBase(int parts) {
			_parts = parts;
		}

		public int Parts {
			get {
				return _parts;
			}
		}
	}
}
