namespace Proto001 {
	using System;

	/// <summary>
	/// Endpoint for a final result only: it can receive results, but every node member throws
	/// NotSupportedException, so it must never be used as a child node.
	/// </summary>
	public abstract class ResultReceiverNode : IDCGNode {
		#region Methods
		#region Abstract
		/// <summary>
		/// Recieve a result back from the node we sent off work to.
		/// </summary>
		/// <param name="resultBase">Result of the work we sent off.</param>
		public abstract void ReceiveResult(IDCGNode fromNode, ResultBase resultBase);
		#endregion
		#endregion
		#region Implementation of IDCGNode
		public string Name {
			get {
				throw new NotSupportedException();
			}
		}

		public Guid ID {
			get {
				throw new NotSupportedException();
			}
		}

		public int PowerUnits {
			get {
				throw new NotSupportedException();
			}
		}

		public void AddTask(IDCGNode superNode, TaskBase task) {
			throw new NotSupportedException();
		}
		#endregion
	}
}
