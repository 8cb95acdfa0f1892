-- The example game's script: what its bound keys do.
function jump()
    Print("jump!")
end

function fire()
    Print("fire!")
end
