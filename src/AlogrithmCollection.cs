/*
 * Picks the algorithm for a task; every task gets a new Integral_001.
 */
namespace Proto001 {
	using Proto001.TestImpl;

    public class AlogrithmCollection {
        public Algorithm GetAlgorithmByTask(TaskBase task) {
            return new Integral_001();
        }
    }
}
