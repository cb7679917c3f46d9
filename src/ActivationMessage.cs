/*
 * Defines the named integer codes for activation messages, numbered consecutively from 1 to 31
 * with no gaps.
 */
namespace App
{
    /// <summary>
    /// No member has the value 0, so a default or uninitialized ActivationMessage matches none of
    /// these names.
    /// </summary>
    public enum ActivationMessage
    {
        Startup = 1,
        ExitProgram = 2,
        Language = 3,
        ForceExit = 4,
        LicenceError = 5,
        ProductSelect = 6,
        PickActivate = 7,
        TermsAccept = 8,
        TermsFiles = 9,
        TermsException = 10,
        StartActivateDlg = 11,
        NumProducts = 12,
        UserCodes = 13,
        ActivationCodes = 14,
        ActivateReturn = 15,
        ActivateError = 16,
        ActivateFailure = 17,
        EndActivateDlg = 18,
        NoHelpFile = 19,
        ActivationData = 20,
        CreditAfter = 21,
        CreditBefore = 22,
        ExportInfo = 23,
        RequestSave = 24,
        RequestPrint = 25,
        ActivationEntry = 26,
        UsingTouchUI = 27,
        CreditAdded = 28,
        InvalidNumber = 29,
        GeneralInfo = 30,
        PCMotherboardCheck = 31
    }
}
