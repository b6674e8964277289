/*
 * Each component stores the listener objects subscribed to one event, and the matching event
 * system reads this list when the event fires. The Removed variants take a separate listener
 * interface, so reacting to a flag being both set and cleared needs both components. As
 * AnyAdsDisabledEventSystem shows, an empty list calls nothing and a listener listed twice is
 * called twice.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


/// <summary>
/// AnyAdsDisabledEventSystem copies this list into its buffer with AddRange before calling each
/// listener. A null value throws ArgumentNullException there, so an entity carrying this component
/// needs a list, even an empty one.
/// </summary>
[DontGenerate(false)]
public sealed class AnyAdsDisabledListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyAdsDisabledListener> value;
}
/// <summary>
/// AnyAdsDisabledRemovedEventSystem reads this the same way. Because the copy is taken before the
/// calls, a listener added during a callback is first called on the next event.
/// </summary>
[DontGenerate(false)]
public sealed class AnyAdsDisabledRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyAdsDisabledRemovedListener> value;
}
/// <summary>
/// This component and the next two are served by systems appended at the end of AppEventSystems, so
/// their listeners are called after those of the earlier app systems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyAllScenesPreloadedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyAllScenesPreloadedListener> value;
}
[DontGenerate(false)]
public sealed class AnyAllServicesInitializedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyAllServicesInitializedListener> value;
}
[DontGenerate(false)]
public sealed class AnyAppInitializedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyAppInitializedListener> value;
}
/// <summary>
/// This component and its Removed variant are served by systems in AppEventSystems, separate from
/// the AnyPause pair in GameEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyAppPausedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyAppPausedListener> value;
}
[DontGenerate(false)]
public sealed class AnyAppPausedRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyAppPausedRemovedListener> value;
}
/// <summary>
/// This pair is served by consecutive systems in AppEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyAsyncLoadingListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyAsyncLoadingListener> value;
}
[DontGenerate(false)]
public sealed class AnyAsyncLoadingRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyAsyncLoadingRemovedListener> value;
}
/// <summary>
/// Served by AudioEventSystems, as are the down, off, on and up beat listeners and the muted pair
/// below.
/// </summary>
[DontGenerate(false)]
public sealed class AnyBeatPatternListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyBeatPatternListener> value;
}
/// <summary>
/// Served by the first system added in GameEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyCloseAllPopupsListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyCloseAllPopupsListener> value;
}
/// <summary>
/// Served by AppEventSystems, and it has no Removed counterpart there.
/// </summary>
[DontGenerate(false)]
public sealed class AnyContinueWithGdprConsentListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyContinueWithGdprConsentListener> value;
}
/// <summary>
/// This pair is served by consecutive systems in GameEventSystems, with set handlers running before
/// cleared ones.
/// </summary>
[DontGenerate(false)]
public sealed class AnyCurrentLevelListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyCurrentLevelListener> value;
}
[DontGenerate(false)]
public sealed class AnyCurrentLevelRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyCurrentLevelRemovedListener> value;
}
[DontGenerate(false)]
public sealed class AnyDownBeatListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyDownBeatListener> value;
}
/// <summary>
/// Served by AppEventSystems, with no Removed counterpart.
/// </summary>
[DontGenerate(false)]
public sealed class AnyGameInitializedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyGameInitializedListener> value;
}
/// <summary>
/// Served by GameEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyGridSizeListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyGridSizeListener> value;
}
[DontGenerate(false)]
public sealed class AnyLevelCompleteListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyLevelCompleteListener> value;
}
/// <summary>
/// This pair runs in GameEventSystems after the level complete system.
/// </summary>
[DontGenerate(false)]
public sealed class AnyLevelFailedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyLevelFailedListener> value;
}
[DontGenerate(false)]
public sealed class AnyLevelFailedRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyLevelFailedRemovedListener> value;
}
[DontGenerate(false)]
public sealed class AnyLevelStepsListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyLevelStepsListener> value;
}
/// <summary>
/// Served by AppEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyLocalizationListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyLocalizationListener> value;
}
/// <summary>
/// Served by AudioEventSystems, which adds the muted system before its Removed system.
/// </summary>
[DontGenerate(false)]
public sealed class AnyMutedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyMutedListener> value;
}
[DontGenerate(false)]
public sealed class AnyMutedRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyMutedRemovedListener> value;
}
[DontGenerate(false)]
public sealed class AnyOffBeatListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyOffBeatListener> value;
}
[DontGenerate(false)]
public sealed class AnyOnBeatListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyOnBeatListener> value;
}
/// <summary>
/// Served by GameEventSystems, apart from the AnyAppPaused pair.
/// </summary>
[DontGenerate(false)]
public sealed class AnyPauseListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyPauseListener> value;
}
[DontGenerate(false)]
public sealed class AnyPauseRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyPauseRemovedListener> value;
}
/// <summary>
/// Served by AppEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyProgressListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyProgressListener> value;
}
/// <summary>
/// This pair is served by consecutive systems in AppEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyRewardedVideoAvailableListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyRewardedVideoAvailableListener> value;
}
[DontGenerate(false)]
public sealed class AnyRewardedVideoAvailableRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyRewardedVideoAvailableRemovedListener> value;
}
/// <summary>
/// Served by AppEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnySafeAreaListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnySafeAreaListener> value;
}
/// <summary>
/// This pair is served by consecutive systems in GameEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyShowHintListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyShowHintListener> value;
}
[DontGenerate(false)]
public sealed class AnyShowHintRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyShowHintRemovedListener> value;
}
/// <summary>
/// Served by one of the two systems in InputEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyStartLevelListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyStartLevelListener> value;
}
/// <summary>
/// Served by the only system in ConfigEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyThemeConfigListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyThemeConfigListener> value;
}
[DontGenerate(false)]
public sealed class AnyTileColorsListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyTileColorsListener> value;
}
/// <summary>
/// GameEventSystems adds the Removed system for this pair before this one, so cleared handlers run
/// before set handlers, the reverse of the other pairs there.
/// </summary>
[DontGenerate(false)]
public sealed class AnyTutorialListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyTutorialListener> value;
}
[DontGenerate(false)]
public sealed class AnyTutorialRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyTutorialRemovedListener> value;
}
[DontGenerate(false)]
public sealed class AnyTutorialStepListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyTutorialStepListener> value;
}
[DontGenerate(false)]
public sealed class AnyUndoCountListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyUndoCountListener> value;
}
[DontGenerate(false)]
public sealed class AnyUpBeatListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyUpBeatListener> value;
}
/// <summary>
/// This pair is served by consecutive systems in AppEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AnyVibrationEnabledListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyVibrationEnabledListener> value;
}
[DontGenerate(false)]
public sealed class AnyVibrationEnabledRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAnyVibrationEnabledRemovedListener> value;
}
/// <summary>
/// Served by the system added last in AppEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class AppDestroyedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IAppDestroyedListener> value;
}
/// <summary>
/// Served by the second system in InputEventSystems.
/// </summary>
[DontGenerate(false)]
public sealed class DestroyedInputListenerComponent : IComponent
{
    public System.Collections.Generic.List<IDestroyedInputListener> value;
}
[DontGenerate(false)]
public sealed class FoldedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IFoldedListener> value;
}
/// <summary>
/// Served by the system added last in GameEventSystems, so its listeners run after all the other
/// game event listeners.
/// </summary>
[DontGenerate(false)]
public sealed class GameDestroyedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IGameDestroyedListener> value;
}
/// <summary>
/// This listener component is separate from GridPositionComponent, which Contexts indexes by value.
/// </summary>
[DontGenerate(false)]
public sealed class GridPositionListenerComponent : IComponent
{
    public System.Collections.Generic.List<IGridPositionListener> value;
}
[DontGenerate(false)]
public sealed class LevelShapeListenerComponent : IComponent
{
    public System.Collections.Generic.List<ILevelShapeListener> value;
}
[DontGenerate(false)]
public sealed class Position3ListenerComponent : IComponent
{
    public System.Collections.Generic.List<IPosition3Listener> value;
}
[DontGenerate(false)]
public sealed class TileCompleteListenerComponent : IComponent
{
    public System.Collections.Generic.List<ITileCompleteListener> value;
}
[DontGenerate(false)]
public sealed class TileFilledListenerComponent : IComponent
{
    public System.Collections.Generic.List<ITileFilledListener> value;
}
/// <summary>
/// This pair is served by consecutive systems in GameEventSystems, as are the hint index and top
/// modal pairs.
/// </summary>
[DontGenerate(false)]
public sealed class TileFilledRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<ITileFilledRemovedListener> value;
}
[DontGenerate(false)]
public sealed class TileHintIndexListenerComponent : IComponent
{
    public System.Collections.Generic.List<ITileHintIndexListener> value;
}
[DontGenerate(false)]
public sealed class TileHintIndexRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<ITileHintIndexRemovedListener> value;
}
[DontGenerate(false)]
public sealed class TileListenerComponent : IComponent
{
    public System.Collections.Generic.List<ITileListener> value;
}
[DontGenerate(false)]
public sealed class TopModalListenerComponent : IComponent
{
    public System.Collections.Generic.List<ITopModalListener> value;
}
[DontGenerate(false)]
public sealed class TopModalRemovedListenerComponent : IComponent
{
    public System.Collections.Generic.List<ITopModalRemovedListener> value;
}
[DontGenerate(false)]
public sealed class UnfoldedListenerComponent : IComponent
{
    public System.Collections.Generic.List<IUnfoldedListener> value;
}
