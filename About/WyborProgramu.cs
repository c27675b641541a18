namespace About
{
    /// <summary>
    /// Programy, dla których FrmUpdate sprawdza nową wersję.
    /// </summary>
    public enum WyborProgramu
    {
        Foton,
        PAT_Manager,
        Telbetor_Reports,
        TelbetorPE4
    }
}
