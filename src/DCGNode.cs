namespace Proto001 {
	using System;

    /// <summary>
    /// A node either computes a task itself (no children) or splits it among its children and
    /// merges what they return.
    /// </summary>
    public class DCGNode : IDCGNode {
        #region Constants

        private const int DefaultPower = 1;

        #endregion Constants

        private System.Collections.ArrayList _availableNodes;
        private string _name = string.Empty;
        private Guid _id = System.Guid.NewGuid();
        private int _powerUnits = DefaultPower;
        /// <summary>
        /// Children managed by this node; their count decides IsServerNode.
        /// </summary>
        private DCGNodeList _nodeList = new DCGNodeList();
        private AlogrithmCollection _algorithms = new AlogrithmCollection();
        private ResultMergerBase _merger;

        #region Constructor
        public DCGNode(string name) {
            _name = name == null ? string.Empty : name;
        }
        #endregion

        #region Properties
        public string Name {
            get {
                return _name;
            }
        }

        public Guid ID {
            get {
                return _id;
            }
        }

        public int PowerUnits {
            get {
                return _powerUnits;
            }
        }

        /// <summary>
        /// Returns true if this is a node with subnodes, false otherwise.
        /// </summary>
        public bool IsServerNode {
            get {
                return _nodeList.Count > 0;
            }
        }

        #endregion

        #region Node population methods
        /// <summary>
        /// Adds a node to this nodes management list.
        /// </summary>
        /// <param name="node">Node to add to the management list</param>
        public void AddSubNode(DCGNode node) {
            _nodeList.Add(node);
            // The first child replaces the default of 1, so a parent's power is the sum of its
            // children's power, e.g. 1 + 1 + 2 = 4 for the root in the demo.
            if (_nodeList.Count == 1) {
                _powerUnits = node.PowerUnits;
            }
            else {
                _powerUnits += node.PowerUnits;
            }
        }

        /// <summary>
        /// Removes a node from the management list.
        /// </summary>
        /// <param name="node">Node to remove from management.</param>
        public void RemoveSubNode(DCGNode node) {
            _nodeList.Remove(node);
            // With no children left, power returns to the default of one unit.
            if (_nodeList.Count == 0) {
                _powerUnits = DefaultPower;
            }
            else {
                _powerUnits -= node.PowerUnits;
            }
        }
        #endregion

        #region Task management
        /// <summary>
        /// Add a task for this node - it can either handle it itself, or divide it up
        /// and send it to its child nodes.
        /// </summary>
        /// <param name="task">Task to handle.</param>
        public void AddTask(IDCGNode superNode, TaskBase task) {
            Algorithm alg = _algorithms.GetAlgorithmByTask(task);
            // Children start out free; a child is taken off this list when given a piece and put
            // back when its result comes in.
            _availableNodes = new System.Collections.ArrayList(_nodeList);

            if (IsServerNode) {
                TaskSplitterBase splitter = alg.NewTaskSplitter(PowerUnits, task);
                _merger = alg.NewResultMerger(task);
                TaskBase t;
                while ((t = splitter.NextTask()) != null) {
                    // Calls run synchronously, so the child has already reported back and rejoined
                    // the end of the list before the next piece is sent; pieces cycle through the
                    // children in order.
                    DCGNode n = (DCGNode)_availableNodes[0];
                    _availableNodes.RemoveAt(0);
                    n.AddTask(this, t);
                }
                // Only reached after every piece is processed, so the merger holds all partial
                // results.
                superNode.ReceiveResult(this, _merger.Merge());
            }
            else {
                // lets do it ourselves!
                _computeOneTask(alg, task, superNode);
            }
        }

        private void _computeOneTask(Algorithm alg, TaskBase taskBase, IDCGNode superNode) {
            TaskComputerBase computer = alg.NewTaskComputer();
            ResultBase result = computer.Compute(taskBase);
            superNode.ReceiveResult(this, result);
        }
        #endregion

        #region IDCGNode Members
        /// <summary>
        /// Called by a child with its result; also marks the child free again.
        /// </summary>
        public void ReceiveResult(IDCGNode fromNode, ResultBase result) {
            _merger.AddResult(result);
            _availableNodes.Add(fromNode);
        }
        #endregion
    }
}
