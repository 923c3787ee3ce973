// A namespace that a first-commit file imports (CodeFormatter.cs) but whose types none of the files uses.
namespace TM8250D
{
}
