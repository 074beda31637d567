namespace vpxeclient
{
    /// <summary>
    /// What a redeploy of a host needs: its new root password and whether its saved states go.
    /// </summary>
    public class clReDeploy
    {
        public string Password;
        public bool RemoveAllState;

        public clReDeploy(string lPassword, bool lRemoveAllState)
        {
            Password = lPassword;
            RemoveAllState = lRemoveAllState;
        }
    }
}
