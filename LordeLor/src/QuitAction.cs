/*
 * Takes no parameters; the actor posts a quit and ends the action list.
 */
namespace LordeLor
{
    class QuitAction : IMesiaAction
    {
        public QuitAction() { }
    }
}
