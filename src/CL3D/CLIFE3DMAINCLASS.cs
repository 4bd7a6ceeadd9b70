/*
 * Runs a COLOR_3D_LIFE window as the main form and sends both caught and unhandled exceptions to
 * its Ausnahmeprotokollierung method.
 */
using System;

namespace CL3D
{
    [CLSCompliant(true)]
    public class CLIFE3DMAINCLASS
    {
        /// <summary>
        /// Static so that Main's catch block and the unhandled-exception handler reach the same
        /// form.
        /// </summary>
        private static COLOR_3D_LIFE CLife3D;

        // Der Haupteinstiegspunkt für die Anwendung.
        [STAThread]
        static void Main()
        {
            try
            {
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                CLife3D = new COLOR_3D_LIFE();
                System.Windows.Forms.Application.Run(CLife3D);
            }
            catch (Exception e)
            {
                CLife3D.Ausnahmeprotokollierung(e, true);
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs uexcea)
        {
            // Null when the thrown object is not an Exception.
            Exception e = uexcea.ExceptionObject as Exception;
            CLife3D.Ausnahmeprotokollierung(e, true);
        }
    }
}
