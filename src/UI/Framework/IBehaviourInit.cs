// A behaviour that a UI manager initialises (creates it and runs its _OnInit).
public interface IBehaviourInit
{
	void Init(UIManager manager);
}
