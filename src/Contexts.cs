/*
 * Owns one instance of each of the six contexts and offers a lazily created shared set. The
 * constructor builds every context and then invokes, through reflection, each public method marked
 * PostConstructor. That step registers the primary entity indices that ContextsExtensions looks
 * up.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;


	public class Contexts : Entitas.IContexts {

	    private static Contexts _sharedInstance;

	    /// <summary>
	    /// These names key the entity indices, so the strings used at registration and at lookup
	    /// must match exactly.
	    /// </summary>
	    public const string GridPosition = "GridPosition";
    public const string ObjectPool = "ObjectPool";
    public const string PendingInitialization = "PendingInitialization";
    public const string Theme = "Theme";


	    public static Contexts sharedInstance {
	        get {
	            if (_sharedInstance == null) {
	                _sharedInstance = new Contexts();
	            }

	            return _sharedInstance;
	        }
	        // Assigning replaces the shared instance, and assigning null makes the next read build
	        // a fresh one.
	        set { _sharedInstance = value; }
	    }

    		public AppContext app { get; set; }
			public AudioContext audio { get; set; }
			public ConfigContext config { get; set; }
			public GameContext game { get; set; }
			public GameStateContext gameState { get; set; }
			public InputContext input { get; set; }


	    public Entitas.IContext[] allContexts {
	        // A new array is built on each read, in a fixed order, and Reset walks it to reset
	        // every context.
	        get { return new Entitas.IContext[] { app, audio, config, game, gameState, input }; }
	    }

	    public Contexts() {
	        app = new AppContext();
			audio = new AudioContext();
			config = new ConfigContext();
			game = new GameContext();
			gameState = new GameStateContext();
			input = new InputContext();
			var methods = GetType().GetMethods();
	        foreach (var method in methods.Where(method => Attribute.IsDefined(method, typeof(PostConstructorAttribute))))
	        {
	            // Methods are invoked with no arguments, so any PostConstructor method must be
	            // parameterless.
	            method.Invoke(this, null);
	        }
	    }

	    public void Reset() {
	        foreach (var context in allContexts) {
	            context.Reset();
	        }
	    }

	    [PostConstructor]
	    public void InitializeEntityIndices() {
		    // A primary index allows one entity per key, and Entitas throws when a second entity
		    // gets a key already present.
		    game.AddEntityIndex(new Entitas.PrimaryEntityIndex<GameEntity, UnityEngine.Vector2Int>(GridPosition, game.GetGroup(GameMatcher.GridPosition), (e, c) => ((GridPositionComponent)c).Value));
		    game.AddEntityIndex(new Entitas.PrimaryEntityIndex<GameEntity, string>(ObjectPool, game.GetGroup(GameMatcher.ObjectPool), (e, c) => ((ObjectPoolComponent)c).Id));
		    app.AddEntityIndex(new Entitas.PrimaryEntityIndex<AppEntity, object>(PendingInitialization, app.GetGroup(AppMatcher.PendingInitialization), (e, c) => ((PendingInitializationComponent)c).Value));
		    app.AddEntityIndex(new Entitas.PrimaryEntityIndex<AppEntity, string>(Theme, app.GetGroup(AppMatcher.Theme), (e, c) => ((ThemeComponent)c).Id));
		}
	}
