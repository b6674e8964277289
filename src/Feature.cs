/*
 * Systems container whose constructors do nothing; any given name is ignored.
 */
using Entitas;

public class Feature : Systems {

    public Feature(string name) {
    }

    public Feature() {
    }
}
