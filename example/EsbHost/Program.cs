/*
 * Runs one command of a service class from the command line and writes its reply to standard
 * output. The first argument names a class in the LandeRex.Service namespace of the assembly that
 * holds ESBBLLGlobal, and the second names a public method of that class. The model is initialized
 * before the call. Any key=value arguments become the request's parameters.
 */
using System;
using System.Reflection;

using Castle.Windsor;
using GHSoft;
using GHSoft.DTO;
using GHSoft.Collections;
using LandeRex.IBLL;

namespace LandeRex.EsbHost
{
    /// <summary>
    /// ESB宿主: 初始化模型, 执行一个服务类的一条命令并输出XML应答.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            Type serviceType = args.Length < 2 ? null : typeof(ESBBLLGlobal).Assembly.GetType("LandeRex.Service." + args[0]);
            MethodInfo command = serviceType == null ? null : serviceType.GetMethod(args[1]);
            // Fewer than two arguments, an unknown class or an unknown method all end here with
            // exit code 2, before any container is created.
            if (command == null)
            {
                Console.Error.WriteLine("usage: EsbHost <ServiceClass> <Command> [key=value ...]");
                return 2;
            }
            ESBBLLGlobal.Container = new WindsorContainer();
            // The ESB_DB environment variable, when set, replaces the default connection string.
            ESBBLLGlobal.Container.Resolve<IModelInitialize>("ESBInitBLL")
                .Initialize(Environment.GetEnvironmentVariable("ESB_DB") ?? "Data Source=esb.db");

            WSInputDTO<SerializableDictionary<string, object>> dtoInput = new WSInputDTO<SerializableDictionary<string, object>>();
            dtoInput.Command.CommandName = args[1];
            for (int i = 2; i < args.Length; i++)
            {
                // A split count of 2 keeps any further '=' in the value, so "path=a=b" gives key
                // "path" and value "a=b". An argument without '=' is stored with an empty string
                // as its value.
                string[] pair = args[i].Split('=', 2);
                dtoInput.Parameter.Params[pair[0]] = pair.Length > 1 ? pair[1] : string.Empty;
            }
            Console.WriteLine(command.Invoke(Activator.CreateInstance(serviceType), new object[] { dtoInput }));
            return 0;
        }
    }
}
