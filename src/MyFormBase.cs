/*
 * An empty class with no members of its own.
 */
namespace form {

    public class MyFormBase {
    }
}
