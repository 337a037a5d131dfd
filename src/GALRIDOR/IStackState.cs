/*
 * Extends IState with OnPush and OnPop, each given the neighbouring state.
 */
namespace GALRIDOR
{
	public interface IStackState : IState
	{
		void OnPush(IState prevState);

		void OnPop(IState nextState);
	}
}
