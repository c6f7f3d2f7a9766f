/*
 * Registers two assets for one loader on a single job pipeline when the runtime stage starts, then
 * steps through the pipeline's jobs inside the runtime coroutine.
 */
using global::System;
using global::System.Collections;
using global::System.IO;
using global::Stratum;
using global::Stratum.Jobs;
using global::BepInEx;
using global::UnityEngine;
using global::System.Linq;
using global::System.Globalization;

[BepInPlugin("stratum.sellelia_Fallout4_DKS_501", "sellelia_Fallout4_DKS_501", "1.0.0")]
[BepInDependency("dll.stratum.core", "0.1.0")]
public sealed class Plugin : StratumPlugin
{
    /// <summary>
    /// Setup does nothing, so all the work happens in the runtime stage.
    /// </summary>
    public override void OnSetup(IStageContext<Empty> ctx)
    {
    }
    public override IEnumerator OnRuntime(IStageContext<IEnumerator> ctx)
    {
        var pipeline = new AssetPipeline<IEnumerator>();
        // Both registrations finish before the pipeline is enumerated below.
        JobSetup(pipeline);
        JobSetup2(pipeline);
        foreach (var job in pipeline)
        {
            // Each job is called with the runtime context, and the enumerator it returns is
            // yielded to whatever drives this coroutine.
            yield return job(ctx);
        }
    }
    internal void JobSetup(AssetPipeline<IEnumerator> pipeline)
    {
        pipeline.AddAsset("h3vr.otherloader", "item_data", "dks-501");
    }
    internal void JobSetup2(AssetPipeline<IEnumerator> pipeline)
    {
        pipeline.AddAsset("h3vr.otherloader", "item_first_late", "late_dks-501");
    }
}
