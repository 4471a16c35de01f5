/*
 * Instruction kinds covering arithmetic, comparison, logic, math functions, bit shifts and
 * selection.
 */
namespace Mpal.Model
{
    /// <summary>
    /// Values are implicit, so Add is 0 and reordering members changes their numbers.
    /// </summary>
    public enum InstructionCategory
    {
        //arithmetics
        Add, Sub, Mul, Div, Mod, Gr, Ls, Ge, Le, Eq, Ne, Or, And, Xor, Pow, Not, Neg, Plus,
        AddOffset, Inc, Dec, 
        Abs, Sqr, Sqrt, Exp, Expd, Ln, Log,
        Acos, Asin, Atan, Cos, Sin, Tan,
        Rol, Ror, Shl, Shr,
        Min, Max, Limit, Mux
    }

}
