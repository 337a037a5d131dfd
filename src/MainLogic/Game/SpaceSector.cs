// The space around the stars (its enemies and craft); the views here only hold a reference to it.
public class SpaceSector
{
}
