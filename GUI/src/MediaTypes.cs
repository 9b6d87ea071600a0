// StateController imports this namespace; no type of this version lives in it.
namespace MediaTypes
{
}
