using UnityEngine;

namespace Sensors
{
}
