/*
 * Drives startup and each frame: Start fills the static TimeService, TrackingService and
 * TapticFeedbackService instances, adds a Default theme entity to the app context and two canvas
 * entities carrying UnityViews, builds one Feature of systems and initializes it, and only after
 * Initialize sets the GDPR consent value and the all-services-initialized flag. Update runs
 * Execute and then Cleanup on that Feature, OnApplicationPause copies the pause state into the app
 * context's flag, and OnDestroy tears the systems down. Start has to run first, since the other
 * methods use the contexts and systems it stores.
 */
using System.Threading;
using Entitas;
using UnityEngine;

/// <summary>
/// The start that Unity calls: sets up the services, themes and canvases, then runs the systems each frame.
/// </summary>
public class GameController : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity's Inspector can set it; copied into the app context at Start's end.
    /// </summary>
    public bool continueWithGdprConsent;

    private Contexts _contexts;
    private Systems _systems;

    public void Start()
    {
        TimeService.Instance = new TimeService(new UnityTimeProvider());
        TrackingService.Instance = new TrackingService();
        TapticFeedbackService.Instance = new TapticFeedbackService();

        _contexts = Contexts.sharedInstance;
        _contexts.app.CreateEntity().AddTheme("Default", new DefaultThemeConfig());
        CreateCanvas("AppCanvas").isAppCanvas = true;
        CreateCanvas("GameCanvas").isGameCanvas = true;

        // Systems run in the order added: the main-thread queue first, the cleanup systems last.
        _systems = new Feature("Systems")
            .Add(new QueueOnMainThreadSystem(_contexts, Thread.CurrentThread))
            .Add(new VibrationUserDataSystem(_contexts))
            .Add(new ThemeUserDataSystem(_contexts))
            .Add(new StartInitialSessionSystem(_contexts))
            .Add(new SessionSystem(_contexts))
            .Add(new TrackingSystem(_contexts))
            .Add(new TapticFeedbackSystem(_contexts))
            .Add(new AddViewFromResourcesSystem(_contexts))
            .Add(new AppEventSystems(_contexts))
            .Add(new AudioEventSystems(_contexts))
            .Add(new ConfigEventSystems(_contexts))
            .Add(new GameEventSystems(_contexts))
            .Add(new InputEventSystems(_contexts))
            .Add(new AppCleanupSystems(_contexts))
            .Add(new GameCleanupSystems(_contexts));
        _systems.Initialize();

        _contexts.app.SetContinueWithGdprConsent(continueWithGdprConsent);
        _contexts.app.areAllServicesInitialized = true;
    }

    public void Update()
    {
        _systems.Execute();
        _systems.Cleanup();
    }

    public void OnApplicationPause(bool pauseStatus)
    {
        _contexts.app.isAppPaused = pauseStatus;
    }

    public void OnDestroy()
    {
        _systems.TearDown();
    }

    /// <summary>
    /// No scene is written, so each canvas is a blank placeholder object carrying a UnityView.
    /// </summary>
    private GameEntity CreateCanvas(string name)
    {
        var entity = _contexts.game.CreateEntity();
        var view = new GameObject(name).AddComponent<UnityView>();
        view.Link(_contexts, entity);
        entity.AddView(view);
        return entity;
    }
}
