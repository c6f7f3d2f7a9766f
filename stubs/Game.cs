#!/usr/bin/env dotnet
// Stands in for the game with BepInEx, Unity, Stratum and OtherLoader: runs the plugin's stages and loads its bundles.
#:include ../src/Plugin.cs
using System.Collections;
using Stratum;

// Runs the plugin's setup, then steps its runtime enumerator to the end; Load only prints path and
// file size, returning default.
var plugin = new Plugin();
plugin.OnSetup(new StageContext<Empty>());
var run = plugin.OnRuntime(new StageContext<IEnumerator>());
while (run.MoveNext()) { }

namespace UnityEngine { }
namespace BepInEx
{
    class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    class BepInDependency : Attribute { public BepInDependency(string guid, string version) { } }
}
namespace Stratum
{
    public abstract class StratumPlugin
    {
        public abstract void OnSetup(IStageContext<Empty> ctx);
        public abstract IEnumerator OnRuntime(IStageContext<IEnumerator> ctx);
    }
    public class Empty { }
    public interface IStageContext<TRet>
    {
        TRet Load(string guid, string loader, string path)
        {
            Console.WriteLine($"{guid}::{loader} {path} {File.ReadAllBytes(path).Length}");
            return default!;
        }
    }
    class StageContext<TRet> : IStageContext<TRet> { }
}
namespace Stratum.Jobs
{
    class AssetPipeline<TRet> : List<Func<IStageContext<TRet>, TRet>>
    {
        public void AddAsset(string guid, string loader, string path) => Add(ctx => ctx.Load(guid, loader, path));
    }
}
