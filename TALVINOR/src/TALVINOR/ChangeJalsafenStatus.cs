/*
 * Handler signature that takes the sender object and a JalsafenStatusEventArgs, and returns
 * nothing.
 */
namespace TALVINOR
{
    public delegate void ChangeJalsafenStatus(object sender, JalsafenStatusEventArgs args );
}
