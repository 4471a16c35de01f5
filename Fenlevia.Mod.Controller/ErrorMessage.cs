/*
 * Defines a callback type that receives one error message string.
 */
namespace Fenlevia.Mod.Controller
{
    public delegate void ErrorMessage(string message);
}
