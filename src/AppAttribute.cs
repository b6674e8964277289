/*
 * Context attribute that lets components be assigned to the App context.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class AppAttribute : ContextAttribute
    {
        public AppAttribute() : base("App")
        {
        }
    }
