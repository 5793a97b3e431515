/*
 * Declares an empty ConnectionToSolrazo class that has no members or behavior.
 */
namespace S1000Dconverter
{
    class ConnectionToSolrazo
    {
    }
}
