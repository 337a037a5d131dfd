// Namespaces of the game that files import (the blueprint UI: Logic.Sound, Localize); none of their types is part
// of this fragment.
namespace Logic.Sound
{
}

namespace Localize
{
}
