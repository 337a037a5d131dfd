/*
 * State contract: enter and exit each receive the other state, and update gets a float delta time.
 */
namespace GALRIDOR
{
	public interface IState
	{
		void OnEnter(IState prevState);

		void OnExit(IState nextState);

		void OnUpdate(float deltaTime);
	}
}
