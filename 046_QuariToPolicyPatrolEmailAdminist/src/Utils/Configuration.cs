/*
 * Holds a static RunWizard method, which returns at once with no effect.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    public class Configuration
    {
        public static void RunWizard()
        {
        }
        
    }
}
