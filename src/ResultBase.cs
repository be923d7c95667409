/*
 * Base for results; each copies the TaskID of the task it was built from.
 */
namespace Proto001 {
	using System;
	
	[Serializable]
	public abstract class ResultBase {
		private Guid _taskID;

		public ResultBase(TaskBase taskBase) {
			_taskID = taskBase.TaskID;
		}

		public Guid TaskID {
			get {
				return _taskID;
			}
		}
	}
}
