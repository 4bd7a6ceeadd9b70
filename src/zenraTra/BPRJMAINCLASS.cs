/*
 * Runs one BASISPROJEKT form as the program, and sends any exception that escapes, whether caught
 * or unhandled, to its Ausnahmeprotokollierung method with true.
 */
namespace zenraTra { 
   [System.CLSCompliantAttribute(true)] 
   public class BPRJMAINCLASS { 
      private static BASISPROJEKT BPrj; 
      [System.STAThreadAttribute] 
      private static void Main() { 
         try { 
            System.AppDomain.CurrentDomain.UnhandledException += new System.UnhandledExceptionEventHandler(CurrentDomain_UnhandledException); 
            BPrj = new BASISPROJEKT(); 
            // Blocks until the form closes; exceptions that propagate out of it reach the catch
            // below.
            System.Windows.Forms.Application.Run(BPrj); 
         } catch (System.Exception e) { 
            BPrj.Ausnahmeprotokollierung(e, true); 
         } 
      } 
      private static void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs uexcea) { 
         // The as cast yields null when the thrown object is not a System.Exception.
         System.Exception e = (uexcea.ExceptionObject as System.Exception); 
         BPrj.Ausnahmeprotokollierung(e, true); 
      } 
   } 
} 
