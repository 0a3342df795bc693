/*
 * Declares a class whose only member is an empty constructor holding no state.
 */
namespace RSAP.Calculation.XMLGeneration
{
    class CreateEPCXML
    {
        public CreateEPCXML()
        {

        }
    }
}
