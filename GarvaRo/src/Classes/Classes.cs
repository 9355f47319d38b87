// The files that say "using Classes;" at their top mean GarvaRo.Classes.
global using GarvaRo.Classes;

namespace Classes
{
}
