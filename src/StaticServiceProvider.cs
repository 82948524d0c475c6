/*
 * A process-wide holder for the service provider; it stays null until App sets it.
 */
using System;

namespace Talrivia.RemoteControl.Desktop.Shared;

public static class StaticServiceProvider
{
    public static IServiceProvider? Instance { get; set; }
}
