/*
 * Typed lookups over the primary indices registered in Contexts.InitializeEntityIndices. Each
 * fetches its index by the name constant and casts it to the key type used at registration. It
 * returns the one entity holding that key, or null if none does.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;

	public static class ContextsExtensions {
	
	    public static GameEntity GetEntityWithGridPosition(this GameContext context, UnityEngine.Vector2Int Value) {
	        return ((Entitas.PrimaryEntityIndex<GameEntity, UnityEngine.Vector2Int>)context.GetEntityIndex(Contexts.GridPosition)).GetEntity(Value);
	    }
	
	    public static GameEntity GetEntityWithObjectPool(this GameContext context, string Id) {
	        return ((Entitas.PrimaryEntityIndex<GameEntity, string>)context.GetEntityIndex(Contexts.ObjectPool)).GetEntity(Id);
	    }
	
	    public static AppEntity GetEntityWithPendingInitialization(this AppContext context, object Value) {
	        return ((Entitas.PrimaryEntityIndex<AppEntity, object>)context.GetEntityIndex(Contexts.PendingInitialization)).GetEntity(Value);
	    }
	
	    public static AppEntity GetEntityWithTheme(this AppContext context, string Id) {
	        return ((Entitas.PrimaryEntityIndex<AppEntity, string>)context.GetEntityIndex(Contexts.Theme)).GetEntity(Id);
	    }
}
