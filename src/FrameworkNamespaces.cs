// The framework namespaces that src names in using lines only; their classes (the tweens) are
// global, since files without these using lines use them too.
namespace LoGameFrame
{
}

namespace LoCore
{
}

namespace Games.Core
{
}
