/*
 * Declares QopsProject, which holds a project's directory, name and repository id. Also declares
 * RepositoryInfoHelper, which keeps a path to a Qops folder under the user's roaming
 * application-data folder.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using TaskStatus = System.Threading.Tasks.TaskStatus;

namespace QopsModule.Helpers;

public class QopsProject
{
    public string DirectoryPath { get; set; }
    public string Name { get; set; }
    public string RepositoryId { get; set; }
}

internal class RepositoryInfoHelper
{
    private string AppData { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Qops");
    public string RepositoriesFilePath { get; set; }

    public Logger Logger;

    public RepositoryInfoHelper(Logger logger)
    {
    }

    public void RegisterProject(string path)
    {
    }
}
