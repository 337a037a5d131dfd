public class VFPreload
{
}
