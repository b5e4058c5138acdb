/*
 * Bundles a thread with three text values as public fields, holding no logic.
 */
using System.Threading;
namespace Pelrevan.SMC100
{
    public class ThreadInfo
    {
        public Thread m_threadForCycle ;
        public string m_targetValue ;
        public string m_listBoxStatusValue ;
        public string m_currentLoopValue ;

    }
}
