/*
 * Tells the caller whether to continue or stop; Next and Finish each create a fresh instance.
 */
using System.Runtime.CompilerServices;

namespace LordeLor
{
    public class ActionResult
    {
        public bool IsFinish { get; set; } = false;
        private ActionResult() {}
        public static ActionResult Next => new ActionResult() { IsFinish = false };
        public static ActionResult Finish => new ActionResult() { IsFinish = true };
    }
}
