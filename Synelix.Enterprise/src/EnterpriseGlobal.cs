/*
 * Holds process-wide shared state as static members. The plugin assembly collection and the module
 * image manager are each created on first read of their property and then reused for every later
 * caller. The two file-name properties are plain storage and stay null until something assigns
 * them.
 */
namespace Synelix.Enterprise
{
    public static class EnterpriseGlobal
    {
        private static Assemblys FAssemblys;
        /// <summary>
        /// 全局的插件程序集，所有的文件插件都加载到这个程序集集合里
        /// </summary>
        public static Assemblys Assemblys
        {
            get
            {
                // Lazy creation means no Assemblys instance exists until the first read. Every
                // later reader gets that same instance.
                if (FAssemblys == null) FAssemblys = new Assemblys();
                return FAssemblys;
            }
        }
        
        private static ModuleImageManage FModuleImageManage;
        private static string FModuleImageFileName;
        public static string ModuleImageFileName
        {
            get { return FModuleImageFileName; }
            set { FModuleImageFileName = value; }
        }
        public static ModuleImageManage ModuleImageManage
        {
            get 
            {
                if (FModuleImageManage == null) FModuleImageManage = new ModuleImageManage();
                return FModuleImageManage;
            }
        }
        private static string FAppConfigFileName;
        public static string AppConfigFileName
        {
            get { return FAppConfigFileName; }
            set { FAppConfigFileName = value; }
        }
    }
}
