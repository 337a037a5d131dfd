public class GameCamera
{
}
