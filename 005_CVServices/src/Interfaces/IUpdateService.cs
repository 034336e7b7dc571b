/*
 * Declares database and software update steps: version queries, listing update files and reading
 * their versions, checking procedures, creating them before and after applying a file, moving
 * processed files, recording the database version, and running the whole update without a user
 * interface.
 */
using System;
using System.IO;

namespace CV.Services.Interfaces
{
    public interface IUpdateService
    {
        bool IsDatabaseUpdateAvailable();
        string GetTextDatabaseVersion();
        string GetTextSoftwareVersion();
        int GetDatabaseVersion();
        FileInfo[] GetFiles();
        int FileVersion(String name);
        bool ProcedureExist(string s);
        void ProcedureCreateRequirements(int fileVersion);
        bool PerformUpdate(FileInfo sFile);
        bool ProcedureCreatePostRequirements(int fileVersion);
        void MoveProcessedFile(FileInfo sFile);
        void SetDatabaseVersion(string toString);
        bool CheckForUpdate();
        void ResetUpdateFiles(string targetPath);
        void ProcessUpdateNoInterface();
        int GetSoftwareMajorVersion();
        void EncryptUpdateFiles();
        bool UpdatePathExist();
    }
}
