/*
 * Base for tasks; each instance gets a new Guid as TaskID.
 */
namespace Proto001 {
	using System;

	[Serializable]
	public abstract class TaskBase {
		private Guid _taskID = System.Guid.NewGuid();
		public Guid TaskID {
			get {
				return _taskID;
			}
		}
	}
}
