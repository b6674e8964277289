/*
 * Checks that the generated event systems call listeners during Controller.Update, in each
 * context, for changes both added and removed. This covers Any listeners on other entities and
 * self listeners on their own entity. It also checks that a change made and undone before Update
 * is reported only as it stands, and that cleanup clears destroyed entities and the one-frame
 * taptic and messaging requests. The constructor starts the game and runs one Update, so whatever
 * start-up changed is handled before a test adds its listeners.
 */
using System.Collections.Generic;
using Xunit;

public class EventTests : GameTest
{
    /// <summary>
    /// Implements every listener interface the tests use and writes one entry per callback into
    /// Heard, including the value for TileFilled, so an assert checks both which events arrived and
    /// their order.
    /// </summary>
    private sealed class Listener : IAnyAppPausedListener, IAnyAppPausedRemovedListener, IAnyMutedListener, IAnyMutedRemovedListener,
        IAnyThemeConfigListener, ITileFilledListener, ITileFilledRemovedListener, IAnyStartLevelListener, IDestroyedInputListener, IAnyPauseListener, IAnyPauseRemovedListener
    {
        public readonly List<string> Heard = new List<string>();

        public void OnAnyAppPaused(AppEntity entity) => Heard.Add("AppPaused");
        public void OnAnyAppPausedRemoved(AppEntity entity) => Heard.Add("AppPausedRemoved");
        public void OnAnyMuted(AudioEntity entity) => Heard.Add("Muted");
        public void OnAnyMutedRemoved(AudioEntity entity) => Heard.Add("MutedRemoved");
        public void OnAnyThemeConfig(ConfigEntity entity, IThemeConfig value) => Heard.Add("ThemeConfig");
        public void OnTileFilled(GameEntity entity, int value) => Heard.Add("TileFilled " + value);
        public void OnTileFilledRemoved(GameEntity entity) => Heard.Add("TileFilledRemoved");
        public void OnAnyStartLevel(InputEntity entity) => Heard.Add("StartLevel");
        public void OnDestroyedInput(InputEntity entity) => Heard.Add("DestroyedInput");
        public void OnAnyPause(GameEntity entity) => Heard.Add("Pause");
        public void OnAnyPauseRemoved(GameEntity entity) => Heard.Add("PauseRemoved");
    }

    private readonly Listener _listener = new Listener();

    public EventTests()
    {
        Start();
        Controller.Update();
    }

    [Fact]
    public void ListenersHearAnyAndSelfChangesAddedAndRemovedInEveryContext()
    {
        Contexts.app.CreateEntity().AddAnyAppPausedListener(_listener);
        Contexts.app.CreateEntity().AddAnyAppPausedRemovedListener(_listener);
        var audio = Contexts.audio.CreateEntity();
        audio.AddAnyMutedListener(_listener);
        audio.AddAnyMutedRemovedListener(_listener);
        Contexts.config.CreateEntity().AddAnyThemeConfigListener(_listener);
        var tile = Contexts.game.CreateEntity();
        tile.AddTileFilledListener(_listener);
        tile.AddTileFilledRemovedListener(_listener);
        var input = Contexts.input.CreateEntity();
        input.AddAnyStartLevelListener(_listener);
        input.AddDestroyedInputListener(_listener);

        // All of these changes come before one Update; the asserted list shows each added event
        // from the first Update ahead of every removal, which only the second Update delivers.
        Contexts.app.isAppPaused = true;
        audio.isMuted = true;
        // A Replace is heard as an added event by the Any listener, whatever theme was set before.
        Contexts.config.ReplaceThemeConfig(Contexts.app.GetEntityWithTheme("Default").theme.Value);
        tile.AddTileFilled(3);
        input.isStartLevel = true;
        input.isDestroyedInput = true;
        Controller.Update();
        Contexts.app.isAppPaused = false;
        audio.isMuted = false;
        tile.RemoveTileFilled();
        Controller.Update();

        // The input entity's two events appear once because nothing changes that entity again
        // before the second Update.
        Assert.Equal(new[] { "AppPaused", "Muted", "ThemeConfig", "TileFilled 3", "StartLevel", "DestroyedInput", "AppPausedRemoved", "MutedRemoved", "TileFilledRemoved" }, _listener.Heard);
    }

    [Fact]
    public void SelfListenersHearOnlyTheirEntityAndRemovedListenersHearNoMore()
    {
        var tile = Contexts.game.CreateEntity();
        tile.AddTileFilledListener(_listener);
        // This entity carries no listener of its own, so its value 1 is never heard.
        Contexts.game.CreateEntity().AddTileFilled(1);
        tile.AddTileFilled(2);
        Controller.Update();

        // Removing the only listener takes the listener component off the entity, as the last
        // assert checks, so the Replace with 5 is not heard.
        tile.RemoveTileFilledListener(_listener);
        tile.ReplaceTileFilled(5);
        Controller.Update();

        Assert.Equal(new[] { "TileFilled 2" }, _listener.Heard);
        Assert.False(tile.hasTileFilledListener);
    }

    [Fact]
    public void ChangeUndoneBeforeTheSystemsRunSendsOnlyWhatStillHolds()
    {
        var listeners = Contexts.game.CreateEntity();
        listeners.AddAnyPauseListener(_listener);
        listeners.AddAnyPauseRemovedListener(_listener);
        var game = Contexts.game.CreateEntity();

        // Both flips land before Update and the flag is off by then, so only the removed listener
        // is called and the added event is dropped, even though neither listener sits on this
        // entity.
        game.isPause = true;
        game.isPause = false;
        Controller.Update();

        Assert.Equal(new[] { "PauseRemoved" }, _listener.Heard);
    }

    [Fact]
    public void CleanupRemovesDestroyedEntitiesTapticRequestsAndMessages()
    {
        var app = Contexts.app.CreateEntity();
        var game = Contexts.game.CreateEntity();
        app.isDestroyed = true;
        game.isDestroyed = true;
        Contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Light);
        Contexts.app.CreateEntity().AddTapticNotificationFeedback(NotificationFeedback.Error);
        Contexts.app.CreateEntity().isTapticSelectionFeedback = true;
        Contexts.app.CreateEntity().isFirebaseMessagingMessage = true;

        Controller.Update();

        // Destroyed entities are disabled, which shows they have left their context.
        Assert.False(app.isEnabled || game.isEnabled);
        // Each of these requests lasts one frame: after a single Update, every one of these groups
        // is empty.
        foreach (var matcher in new[] { AppMatcher.Destroyed, AppMatcher.TapticImpactFeedback, AppMatcher.TapticNotificationFeedback, AppMatcher.TapticSelectionFeedback, AppMatcher.FirebaseMessagingMessage })
        {
            Assert.Equal(0, Contexts.app.GetGroup(matcher).count);
        }
        Assert.Equal(0, Contexts.game.GetGroup(GameMatcher.Destroyed).count);
    }
}
