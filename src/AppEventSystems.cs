/// <summary>
/// Bundles these event systems into one Feature built from the shared Contexts, and they execute in
/// the order added. For each flag, the set system is added directly before its Removed system, so
/// set handlers run before cleared ones within a frame. The scene, services, app-initialized and
/// app-destroyed systems are appended after the rest and run last.
/// </summary>
public sealed class AppEventSystems : Feature 
{
    public AppEventSystems(Contexts contexts)
    {
        Add(new AnyAdsDisabledEventSystem(contexts));
		Add(new AnyAdsDisabledRemovedEventSystem(contexts));
		Add(new AnyAppPausedEventSystem(contexts));
		Add(new AnyAppPausedRemovedEventSystem(contexts));
		Add(new AnyAsyncLoadingEventSystem(contexts));
		Add(new AnyAsyncLoadingRemovedEventSystem(contexts));
		Add(new AnyContinueWithGdprConsentEventSystem(contexts));
		Add(new AnyGameInitializedEventSystem(contexts));
		Add(new AnyLocalizationEventSystem(contexts));
		Add(new AnyProgressEventSystem(contexts));
		Add(new AnyRewardedVideoAvailableEventSystem(contexts));
		Add(new AnyRewardedVideoAvailableRemovedEventSystem(contexts));
		Add(new AnySafeAreaEventSystem(contexts));
		Add(new AnyVibrationEnabledEventSystem(contexts));
		Add(new AnyVibrationEnabledRemovedEventSystem(contexts));
		Add(new AnyAllScenesPreloadedEventSystem(contexts));
		Add(new AnyAllServicesInitializedEventSystem(contexts));
		Add(new AnyAppInitializedEventSystem(contexts));
		Add(new AppDestroyedEventSystem(contexts));
	}
}
