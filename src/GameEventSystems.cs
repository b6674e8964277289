/// <summary>
/// Bundles the game event systems into one Feature, executed in the order added. Most flag pairs
/// add the set system directly before its Removed system. The tutorial pair adds its Removed system
/// first, so its cleared handlers run before its set handlers within a frame.
/// GameDestroyedEventSystem is added last, so it runs after every other system here.
/// </summary>
public sealed class GameEventSystems : Feature 
{
    public GameEventSystems(Contexts contexts)
    {
        Add(new AnyCloseAllPopupsEventSystem(contexts));
		Add(new AnyCurrentLevelEventSystem(contexts));
		Add(new AnyCurrentLevelRemovedEventSystem(contexts));
		Add(new FoldedEventSystem(contexts));
		Add(new GridPositionEventSystem(contexts));
		Add(new AnyGridSizeEventSystem(contexts));
		Add(new AnyLevelCompleteEventSystem(contexts));
		Add(new AnyLevelFailedEventSystem(contexts));
		Add(new AnyLevelFailedRemovedEventSystem(contexts));
		Add(new LevelShapeEventSystem(contexts));
		Add(new AnyLevelStepsEventSystem(contexts));
		Add(new AnyPauseEventSystem(contexts));
		Add(new AnyPauseRemovedEventSystem(contexts));
		Add(new Position3EventSystem(contexts));
		Add(new AnyShowHintEventSystem(contexts));
		Add(new AnyShowHintRemovedEventSystem(contexts));
		Add(new TileEventSystem(contexts));
		Add(new AnyTileColorsEventSystem(contexts));
		Add(new TileCompleteEventSystem(contexts));
		Add(new TileFilledEventSystem(contexts));
		Add(new TileFilledRemovedEventSystem(contexts));
		Add(new TileHintIndexEventSystem(contexts));
		Add(new TileHintIndexRemovedEventSystem(contexts));
		Add(new TopModalEventSystem(contexts));
		Add(new TopModalRemovedEventSystem(contexts));
		Add(new AnyUndoCountEventSystem(contexts));
		Add(new UnfoldedEventSystem(contexts));
		Add(new AnyTutorialRemovedEventSystem(contexts));
		Add(new AnyTutorialEventSystem(contexts));
		Add(new AnyTutorialStepEventSystem(contexts));
		Add(new GameDestroyedEventSystem(contexts));
	}
}
