namespace DiversityWorkbench
{
    /// <summary>
    /// Settings shared by the forms of the workbench
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The connection string of the database that the forms query
        /// </summary>
        public static string ConnectionString { get; set; }
    }
}
