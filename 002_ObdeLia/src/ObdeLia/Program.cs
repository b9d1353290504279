/*
 * Reads connection, user id, client and year options from the command line, opens a duplex
 * named-pipe channel to a sync control service for the current user and session, and asks it to
 * start a sync, printing a message when no endpoint is listening.
 */
using Fennotor.Sync;
using Mono.Options;
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ObdeLia
{
    internal class Program
    {
        static void Main(string[] args)
        {
            string connectionstring = @"Data Source=(local)";
            var uniuserid = 1;
            var client = 0;
            var year = 0;

            // The numeric options go through int.Parse, so a non-numeric value throws
            // FormatException during Parse; omitted options keep the defaults above.
            var options = new OptionSet() 
            {
                { "connect=", x => connectionstring = x },
                { "userid=", x => uniuserid = int.Parse(x) },
                { "client=", x => client = int.Parse(x)},
                { "year=", x => year = int.Parse(x)},
            };
            options.Parse(Environment.GetCommandLineArgs());

            // The address embeds the user name and session id, so only a service listening for
            // this user's session matches.
            var pipeFactory = new DuplexChannelFactory<IFennotorSyncControl>(
                new InstanceContext(new Fennotor.Sync.FennotorSyncEventsNull()),
                new NetNamedPipeBinding(),
                "net.pipe://localhost/FennotorSyncControl_" + Environment.UserName + "_" + Process.GetCurrentProcess().SessionId.ToString());
            var pipeProxy = pipeFactory.CreateChannel();
            try
            {
                pipeProxy.StartSync(connectionstring, uniuserid, client, year);
            } catch (EndpointNotFoundException e)
            {
                Console.WriteLine("Could not connect to service: " + e.Message);
            }
        }
    }
}
