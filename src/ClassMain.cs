/*
 * Builds a small node tree in code and submits one integral task to its root.
 */
namespace Proto001 {
	class ClassMain {
		static void Main(string[] args) {
			DCGNode n = new DCGNode("Root");
			DCGNode n1 = new DCGNode("N1");
			n.AddSubNode(n1);
			DCGNode n2 = new DCGNode("N2");
			n.AddSubNode(n2);
			DCGNode sr = new DCGNode("SubRoot");
			DCGNode n3 = new DCGNode("N3");
			sr.AddSubNode(n3);
			DCGNode n4 = new DCGNode("N4");
			sr.AddSubNode(n4);
			// SubRoot already carries two power units, so Root totals 1 + 1 + 2 = 4.
			n.AddSubNode(sr);

			n.AddTask(new TestImpl.Integral_001.ResultReceiver(), new Proto001.TestImpl.Integral_001.Task(1, 10));
		}
	}
}
