namespace qualelia
{
    public interface ITechnostringDiagnoseProvider
    {
        /// <summary>
        /// returns id of diagnose technostring
        /// </summary>
        int CreateDiagTechnostring(qualelia.IoConfiguration.CTechnostringInterfaceConfig itfConfig);
        /// <summary>
        /// The id must be one returned by CreateDiagTechnostring.
        /// </summary>
        void DeleteDiagTechnostring(int id);
        /// <summary>
        /// Must be called repeatedly to keep the diagnose technostring alive.
        /// </summary>
        void KickWatchdog();
    }
}
