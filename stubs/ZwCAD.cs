// Stand-in for the CAD host and the API members that the plug-in calls.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ZwSoft.ZwCAD.Runtime
{
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }

    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}

namespace ZwSoft.ZwCAD.EditorInput
{
    public class Editor
    {
        public void WriteMessage(string message)
        {
            // This stub writes to the console, whereas the host's Editor prints to its command
            // line.
            Console.Write(message);
        }
    }
}

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public class Database
    {
    }

    public enum FindFileHint
    {
        Default
    }

    public class HostApplicationServices
    {
        public static HostApplicationServices Current { get; } = new HostApplicationServices();

        // Support path: the current folder; throws when the file is not there.
        public string FindFile(string fileName, Database database, FindFileHint hint)
        {
            return File.Exists(fileName) ? Path.GetFullPath(fileName) : throw new FileNotFoundException(fileName);
        }
    }
}

namespace ZwSoft.ZwCAD.ApplicationServices
{
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZwSoft.ZwCAD.EditorInput;
    using ZwSoft.ZwCAD.Runtime;

    public class Document
    {
        public Editor Editor { get; } = new Editor();
        public Database Database { get; } = new Database();
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; } = new Document();
    }

    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        // The host's part: load the plug-in named first, then run the commands named after it.
        public static void Main(string[] args)
        {
            Type[] types = Assembly.LoadFrom(args[0]).GetTypes();
            foreach (Type type in types.Where(t => typeof(IExtensionApplication).IsAssignableFrom(t)))
                ((IExtensionApplication)Activator.CreateInstance(type)).Initialize();
            foreach (string command in args.Skip(1))
            {
                // If no CommandMethod carries the given name, First throws
                // InvalidOperationException, whereas the host would report an unknown command.
                MethodInfo method = types.SelectMany(t => t.GetMethods())
                    .First(m => m.GetCustomAttribute<CommandMethodAttribute>()?.GlobalName == command);
                method.Invoke(Activator.CreateInstance(method.DeclaringType), null);
            }
        }
    }
}
