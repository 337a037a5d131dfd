public class PlanetFactory
{
}
