namespace User_Management_3_0
{
    /// <summary>
    /// Users only constructs it; the on-screen keyboard itself is KeyboardLayouts, opened by
    /// Functions.CallKeyBoard.
    /// </summary>
    public class TouchKeyboardProvider
    {
    }
}
