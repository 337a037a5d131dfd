public class GalacticTransport
{
}
