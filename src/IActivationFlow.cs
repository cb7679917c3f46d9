/*
 * Declares a flow with start, coded text reporting, and finish steps.
 */
namespace App
{
    public interface IActivationFlow
    {
        void Start();
        void Report(int code, string text);
        void Finish();
    }
}
