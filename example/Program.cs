using System;
using Initialisation;
using Stubs;

namespace Example
{
    public static class Program
    {
        // Does the calling application's part: register the COM classes, then Init, Validate and Terminate.
        public static void Main(string[] args)
        {
            ComRegistration.Register();
            IInitApplication app = new InitApplication();
            Console.WriteLine("Init: " + app.Init(int.Parse(args[0])));
            Console.WriteLine("Validate: " + app.Validate(args[1]));
            app.Terminate();
        }
    }
}
