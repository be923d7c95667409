/*
 * Keeps DCGNode sub nodes in CollectionBase's inner list, casting items back on read.
 */
namespace Proto001 {
	using System.Collections;
	
	public class DCGNodeList : CollectionBase {
		public void Add(DCGNode node) {
			InnerList.Add(node);
		}

		public void Remove(DCGNode node) {
			InnerList.Remove(node);
		}

		public DCGNode this[int i] {
			get {
				return (DCGNode)InnerList[i];
			}
		}
	}
}
