using System;
using System.IO;
using LabelSticker;
using Xunit;

namespace LabelSticker.Tests
{
    // Every test changes the process-wide ApplicationData folder, so none run in parallel.
    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection { }

    /// <summary>
    /// Gives each test a new database made from the shipped schema, in the folder DbClass looks in,
    /// under a temporary ApplicationData folder (read from XDG_CONFIG_HOME off Windows).
    /// </summary>
    [Collection("Database")]
    public abstract class DatabaseTest : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        protected readonly DbClass db;

        protected DatabaseTest()
        {
            string appData = Path.Combine(root, "config");
            Directory.CreateDirectory(appData);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            // The same path as DbClass builds; off Windows the backslashes are part of the names.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dalraNix\\Database";
            // Never the real home (on Windows ApplicationData does not follow XDG_CONFIG_HOME).
            Assert.StartsWith(appData, folder);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(folder + "\\db.accdb", new byte[0]);
            db = new DbClass();
            Assert.True(db.execSQL(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "db.sql"))));
        }

        protected int AddModel(string description, string pn)
        {
            return (int)db.getIdentityAfterInsert("Insert into tblModel(ModelDescription,ModelPN) values(?,?)", description, pn);
        }

        protected int AddType(string description)
        {
            return (int)db.getIdentityAfterInsert("Insert into tblType(TypeDescription) values(?)", description);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Directory.Delete(root, true);
        }
    }
}
