/*
 * Base for a step: OnBegin starts it, and callers poll isFinish until it is done.
 */
namespace Ixberex
{
    public class ExecuteNode
    {
        public bool isFinish;

        public virtual void OnBegin()
        {
        }
    }
}
