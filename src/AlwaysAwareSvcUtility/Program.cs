namespace AlwaysAwareSvcUtility
{
    /// <summary>
    /// The service manager tool that ServiceControlUtil.ServiceCmd starts, with one argument such
    /// as "startATP".
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                ServiceControlUtil.DoServiceAction(args[0]);
            }
        }
    }
}
