namespace DiversityWorkbench
{
    /// <summary>
    /// Marks the main window of a module of the workbench
    /// </summary>
    public interface WorkbenchUnitUserInterface
    {
    }
}
